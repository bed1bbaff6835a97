/*
 * Builds small storyline and quest graphs through the stub GraphProcessor, runs their processors
 * and checks node states and outputs run by run. The first two tests add nodes in reverse of how
 * the nodes feed each other. The stub's GetNodesInComputeOrder still yields start, a, b, either,
 * after in the first test. The last test calls QuestNode methods directly, outside any graph.
 */
using GraphProcessor;
using Undying.Storyline;
using Xunit;

public class GraphTests
{
    [Fact]
    public void StorylineEnablesQuestsAndEitherStopsTheOther()
    {
        StorylineGraph storyline = new StorylineGraph();
        StartNode start = new StartNode();
        QuestNode a = new QuestNode { questGraph = new QuestGraphBase() };
        QuestNode b = new QuestNode { questGraph = new QuestGraphBase() };
        EitherNode either = new EitherNode();
        QuestNode after = new QuestNode();
        foreach (BaseNode node in new BaseNode[] { after, either, b, a, start })
        {
            storyline.AddNode(node);
        }
        storyline.Connect(a.inputPorts[0], start.outputPorts[0]);
        storyline.Connect(b.inputPorts[0], start.outputPorts[0]);
        storyline.Connect(either.inputPorts[0], a.outputPorts[0]);
        // Either keeps both input edges only if its input port accepts multiple edges; otherwise
        // the stub's Connect drops the edge from a.
        storyline.Connect(either.inputPorts[0], b.outputPorts[0]);
        storyline.Connect(after.inputPorts[0], either.outputPorts[0]);
        StorylineGraphProcessor processor = new StorylineGraphProcessor(storyline);

        processor.Run();
        Assert.Equal(QuestState.Enable, a.State);
        Assert.Equal(QuestState.Enable, b.State);
        Assert.Equal(0, either.OutputValue);
        Assert.Equal(QuestState.Disabled, after.State);
        // The running quest graphs are expected as b's first, then a's; the storyline graph keeps
        // its own list of the same count.
        Assert.Equal(new[] { b.questGraph, a.questGraph }, processor.runningQuestGraphs);
        Assert.Equal(2, storyline.runningQuestGraphs.Count);

        // Entering a is the only change. The next Run must complete b, enable after and drop b's
        // quest graph from the running list.
        a.State = QuestState.Entered;
        processor.Run();
        Assert.Equal(2, either.OutputValue);
        Assert.Equal(QuestState.Entered, a.State);
        Assert.Equal(QuestState.Completed, b.State);
        Assert.Equal(QuestState.Enable, after.State);
        Assert.Equal(new[] { a.questGraph }, processor.runningQuestGraphs);
    }

    [Fact]
    public void BothWaitsForEveryInput()
    {
        QuestGraphBase quest = new QuestGraphBase();
        StartTaskNode start = new StartTaskNode();
        MissionTipNode task = new MissionTipNode();
        BothNode both = new BothNode();
        quest.AddNode(both);
        quest.AddNode(task);
        quest.AddNode(start);
        quest.Connect(task.inputPorts[0], start.outputPorts[0]);
        quest.Connect(both.inputPorts[0], start.outputPorts[0]);
        quest.Connect(both.inputPorts[0], task.outputPorts[0]);
        QuestGraphProcessor processor = new QuestGraphProcessor(quest);

        processor.Run();
        Assert.Equal(0, both.OutputValue);

        task.State = QuestState.Entered;
        processor.Run();
        Assert.Equal(2, both.OutputValue);
    }

    [Fact]
    public void EndInQuestGraphIsEnabledThenEnteredOnceThenDisabled()
    {
        QuestGraphBase quest = new QuestGraphBase();
        StartTaskNode start = new StartTaskNode();
        EndNode end = new EndNode();
        quest.AddNode(start);
        quest.AddNode(end);
        quest.Connect(end.inputPorts[0], start.outputPorts[0]);
        QuestGraphProcessor processor = new QuestGraphProcessor(quest);

        // The test never touches end, so each Run alone moves it from Enable to Entered to
        // Disabled.
        processor.Run();
        Assert.Equal(QuestState.Enable, end.State);
        processor.Run();
        Assert.Equal(QuestState.Entered, end.State);
        processor.Run();
        Assert.Equal(QuestState.Disabled, end.State);
    }

    [Fact]
    public void QuestClearDisablesAndStopCompletes()
    {
        // The node belongs to no graph, so no ports or processor take part.
        QuestNode quest = new QuestNode { State = QuestState.Entered };
        quest.Clear();
        Assert.Equal(QuestState.Disabled, quest.State);
        quest.Stop();
        Assert.Equal(QuestState.Completed, quest.State);
    }
}
