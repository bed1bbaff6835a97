/*
 * Runs the storyline graph once per engine Update, through a processor that Start must build
 * first.
 */
using UnityEngine;
using Undying.Storyline;

public class StorylineRunner : MonoBehaviour
{
    public StorylineGraph storylineGraph;
    private StorylineGraphProcessor processor;

    void Start()
    {
        processor = new StorylineGraphProcessor(storylineGraph);
    }

    void Update()
    {
        processor.Run();
    }
}
