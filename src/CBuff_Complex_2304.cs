/*
 * Takes all of its behaviour from AddStatusRatio and adds nothing of its own.
 */
using UnityEngine;
using SharedEngine;

public class 청룡격 : AddStatusRatio
{
}
