using GraphProcessor;

namespace Undying.Storyline
{
    public abstract class StorylineBaseNode : BaseNode
    {
        public override string name => GetType().Name;

        public QuestState State
        {
            get => GetState();
            set => SetState(value);
        }

        protected virtual QuestState GetState()
        {
            return QuestState.Disabled;
        }

        protected virtual void SetState(QuestState state)
        {
        }

        public virtual void Clear()
        {
        }

        /// <summary> 当前节点被强制完成 </summary>
        public virtual void Stop()
        {
        }
    }
}
