/*
 * Plays the engine's part for the project's components. It sends Start, Update and Awake through
 * the stub SendMessage, presses keys by filling Input.keysDown, and reads what the stubs record.
 * The last two tests use no GameObject.
 */
using System;
using System.IO;
using BehaviorDesigner.Runtime;
using GraphProcessor;
using UnityEngine;
using Undying.Storyline;
using Xunit;

public class StartTests
{
    [Fact]
    public void StorylineRunnerRunsTheStorylineEachUpdate()
    {
        StorylineGraph storyline = new StorylineGraph();
        StartNode start = new StartNode();
        QuestNode quest = new QuestNode();
        storyline.AddNode(start);
        storyline.AddNode(quest);
        storyline.Connect(quest.inputPorts[0], start.outputPorts[0]);
        GameObject gameObject = new GameObject();
        gameObject.AddComponent<StorylineRunner>().storylineGraph = storyline;

        // Start must come before Update: StorylineRunner builds its processor in Start, and Update
        // calls Run on it.
        gameObject.SendMessage("Start");
        gameObject.SendMessage("Update");
        Assert.Equal(QuestState.Enable, quest.State);
    }

    [Fact]
    public void TestChangeSceneLoadsStorylineTest2OnSpace()
    {
        GameObject gameObject = new GameObject();
        gameObject.AddComponent<TestChangeScene>();
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // The stub's LoadScene only prints, so console output is captured to see whether a scene
        // load was asked for.
        Console.SetOut(output);
        try
        {
            gameObject.SendMessage("Update");
            Assert.DoesNotContain("LoadScene", output.ToString());
            Input.keysDown.Add(KeyCode.Space);
            gameObject.SendMessage("Update");
            Assert.Contains("LoadScene: StorylineTest2", output.ToString());
        }
        finally
        {
            // keysDown is static and shared by every test, so Space is cleared and the console is
            // restored even when an assert fails.
            Input.keysDown.Clear();
            Console.SetOut(console);
        }
    }

    [Fact]
    public void QuestContentTicksTheTreeOnItsGameObject()
    {
        GameObject gameObject = new GameObject();
        BehaviorTree tree = gameObject.AddComponent<BehaviorTree>();
        QuestContent content = gameObject.AddComponent<QuestContent>();

        gameObject.SendMessage("Awake");
        content.QuestContentUpdate();
        // tickCount changes only in BehaviorManager.Tick, so one update must tick the tree exactly
        // once.
        Assert.Equal(1, tree.tickCount);
    }

    [Fact]
    public void SerializeHelperKeepsTheFirstReferenceOfAKey()
    {
        SerializeHelper helper = new SerializeHelper();
        ScriptableObject first = new ScriptableObject { name = "first" };
        helper.AddReferencePair("key", first);
        // A second pair under the same key must leave the first reference in place.
        helper.AddReferencePair("key", new ScriptableObject { name = "second" });

        Assert.True(helper.TryGetReference("key", out UnityEngine.Object found));
        Assert.Same(first, found);
        Assert.False(helper.TryGetReference("other", out _));
        helper.Clear();
        Assert.False(helper.TryGetReference("key", out _));
    }

    [Fact]
    public void RuntimeParameterIsNamedAfterItsExposedParameter()
    {
        RuntimeParameter parameter = new RuntimeParameter(new ExposedParameter { name = "kills", value = 3 });
        Assert.Equal("kills", parameter.Name);
    }
}
