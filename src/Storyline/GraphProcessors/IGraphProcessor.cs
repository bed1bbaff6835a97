/*
 * Single-method contract for the storyline and quest graph processors, whose Run evaluates a
 * graph.
 */
namespace Undying.Storyline
{
    public interface IGraphProcessor
    {
        void Run();
    }
}
