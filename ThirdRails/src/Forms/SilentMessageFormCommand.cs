/*
 * A single-member enum whose one value is explicitly pinned to 1001.
 */
namespace ThirdRails.Forms;

public enum SilentMessageFormCommand
{
    /// <summary>
    /// No member has value zero, so default(SilentMessageFormCommand) matches no named member.
    /// </summary>
    SetException = 1001
}
