// The example does Unity's part and no more: it stands where the engine and the editor would,
// builds the scene's objects, calls the project's classes as they would and prints what they did.
using System;
using System.Linq;
using System.Reflection;
using BehaviorDesigner.Runtime;
using GraphProcessor;
using UnityEngine;
using Undying.Storyline;

// 编辑器保存的任务图：StartTask → MissionTip → Both，StartTask 也连到 Both
QuestGraphBase questGraphA = new QuestGraphBase { questId = "A" };
// The quest graph's nodes are only created here; each one joins questGraphA inside Link, which
// also builds its ports.
StartTaskNode startTask = new StartTaskNode();
MissionTipNode missionTip = new MissionTipNode { taskId = "A.1" };
BothNode both = new BothNode();
Link(questGraphA, startTask, missionTip);
Link(questGraphA, missionTip, both);
// Both now has two edges on its first input. The stub's Connect keeps the earlier edge only if
// that port accepts multiple edges.
Link(questGraphA, startTask, both);

// 编辑器保存的剧情图：Start → 任务 A、任务 B → Either → End
StorylineGraph storyline = new StorylineGraph();
StartNode start = new StartNode();
// Only quest A gets a quest graph; quest B has none.
QuestNode questA = new QuestNode { questId = "A", questGraph = questGraphA };
QuestNode questB = new QuestNode { questId = "B" };
EitherNode either = new EitherNode();
Link(storyline, start, questA);
Link(storyline, start, questB);
Link(storyline, questA, either);
Link(storyline, questB, either);
Link(storyline, either, new EndNode());

GameObject storylineObject = new GameObject { name = "Storyline" };
storylineObject.AddComponent<StorylineRunner>().storylineGraph = storyline;
// Start builds the runner's processor, so it has to be sent before the first Frame, whose Update
// calls Run on it.
storylineObject.SendMessage("Start");
Frame("first frame");
// Setting states between frames plays the player's part; the next Update lets the processor react
// to the change.
questA.State = QuestState.Entered;
Frame("quest A entered");
missionTip.State = QuestState.Entered;
Frame("MissionTip of A entered");

GameObject sceneObject = new GameObject { name = "SceneSwitch" };
sceneObject.AddComponent<TestChangeScene>();
Console.WriteLine("--- TestChangeScene, no key down");
sceneObject.SendMessage("Update");
Console.WriteLine("--- TestChangeScene, Space down");
// keysDown is static and stays set until it is cleared, so clearing it keeps Space from reaching
// later Updates.
Input.keysDown.Add(KeyCode.Space);
sceneObject.SendMessage("Update");
Input.keysDown.Clear();

Console.WriteLine("--- QuestContent");
GameObject questObject = new GameObject { name = "QuestContent" };
questObject.AddComponent<BehaviorTree>();
QuestContent content = questObject.AddComponent<QuestContent>();
// The stub's AddComponent calls no Awake, so Awake is sent here by hand, after both components
// exist.
questObject.SendMessage("Awake");
content.QuestContentUpdate();
content.QuestContentUpdate();

// 编辑器的“创建节点”菜单：带 NodeMenuItem 且 ShowInGraph 指向该图类型（或其基类）的节点
foreach (Type graphType in new[] { typeof(StorylineGraph), typeof(QuestGraphBase) })
{
    Console.WriteLine($"--- create node menu of {graphType.Name}");
    foreach (Type type in typeof(StorylineGraph).Assembly.GetTypes().Where(t => !t.IsAbstract))
    {
        NodeMenuItemAttribute menu = type.GetCustomAttribute<NodeMenuItemAttribute>();
        // A type needs both attributes. A type with several ShowInGraph attributes is listed once
        // if any of them fits.
        if (menu != null && type.GetCustomAttributes<ShowInGraphAttribute>().Any(a => a.graphType.IsAssignableFrom(graphType)))
        {
            Console.WriteLine($"  {menu.menuTitle}");
        }
    }
}

void Link(BaseGraph graph, BaseNode from, BaseNode to)
{
    // Except skips nodes the graph already holds, so AddNode, which builds the ports, runs only
    // once per node.
    foreach (BaseNode node in new[] { from, to }.Except(graph.nodes))
    {
        graph.AddNode(node);
    }
    // Connect takes the input port first; only each node's first input and first output port are
    // ever linked.
    graph.Connect(to.inputPorts[0], from.outputPorts[0]);
}

void Frame(string title)
{
    Console.WriteLine($"--- frame: {title}");
    storylineObject.SendMessage("Update");
    foreach (BaseGraph graph in new BaseGraph[] { storyline, questGraphA })
    {
        Console.WriteLine(graph is StorylineGraph ? "  storyline:" : "  quest graph of A:");
        // The cast to StorylineBaseNode throws for any node in these graphs that does not derive
        // from it.
        foreach (StorylineBaseNode node in graph.nodes)
        {
            Console.WriteLine($"    {node.name} {(node as QuestBaseNode)?.questId} State={node.State} Output={node.OutputValue}");
        }
    }
}
