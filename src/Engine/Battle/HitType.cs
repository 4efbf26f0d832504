/*
 * Hit kinds for ActorScript.Hit, which deals any of them as per mille of the sender's attack.
 */
namespace Red
{
    public enum HitType
    {
        Normal,
    }
}
