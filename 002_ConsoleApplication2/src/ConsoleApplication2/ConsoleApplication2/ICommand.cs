/*
 * Contract every command follows: Excute performs an action, Undo reverses it.
 */
namespace RemoteControl
{
    /// <summary>
    /// Command
    /// </summary>
    public interface ICommand
    {
        void Excute();
        void Undo();
    }
}
