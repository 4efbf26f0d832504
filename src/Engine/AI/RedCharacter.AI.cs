using System;

/// <summary>The AI part of a character. SKELETON: filled by the AI part.</summary>
public partial class RedCharacter
{
    public void ResetTarget() { throw new NotImplementedException(); }
}
