/*
 * Task node for quest graphs that stores tip data (task id, main flag, check node, title and
 * description terms, location id) and keeps its own State in a private field. It does not override
 * Process, so each run just outputs that State.
 */
using System;
using GraphProcessor;
using UnityEngine;
using UnityEngine.Serialization;

namespace Undying.Storyline
{
    [Serializable, NodeMenuItem("QuestGraph/MissionTip")]
    public class MissionTipNode : TaskGraphNode
    {
        [NonSerialized, Input]
        public int input;

        [NonSerialized, Output]
        public int output;

        public string taskId = string.Empty;

        public bool isMainMission;

        public string checkNode;

        /// <summary>
        /// Values saved under the old field name term are loaded into titleTerm.
        /// </summary>
        [FormerlySerializedAs("term")]
        public string titleTerm;

        public string descriptionTerm;
        
        public string locationId;

        private QuestState internalState;

        protected override QuestState GetState()
        {
            return this.internalState;
        }

        protected override void SetState(QuestState state)
        {
            this.internalState = state;
        }
    }
}
