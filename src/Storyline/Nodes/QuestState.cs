/*
 * The states that storyline and quest nodes report, Disabled through Completed.
 */
namespace Undying.Storyline
{
    public enum QuestState
    {
        Disabled,
        Enable,
        Entered,
        Completed
    }
}
