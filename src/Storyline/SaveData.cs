/*
 * Plain save records: the storyline holds quest data by id plus tracked main and sub ids, each
 * quest holds task data by id and an int state, and each task keeps a time and a state.
 * VariableSaveData pairs a variable guid with its runtime value.
 */
using System;
using System.Collections.Generic;
using GraphProcessor;
using UnityEngine;

namespace Undying
{
    [Serializable]
    public class StorylineSaveData
    {
        public Dictionary<string, QuestSaveData> quests = new Dictionary<string, QuestSaveData>();
        public string trackedMainId;
        public string trackedSubId;
    }

    [Serializable]
    public class QuestSaveData
    {
        public Dictionary<string, TaskSaveData> tasks = new Dictionary<string, TaskSaveData>();
        public int state;
    }

    [Serializable]
    public class TaskSaveData
    {
        public int time;
        public int state;
    }

    [Serializable]
    public class VariableSaveData
    {
        public string variableGUID;
        public SerializableObject runtimeValue;
    }
}
