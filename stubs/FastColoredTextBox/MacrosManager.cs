// Stand-in for the editor control library FastColoredTextBox (namespace FastColoredTextBoxNS), which no registry
// here serves. The recorder of typed keys: what is typed while it records is played again by ExecuteMacros.
using System.Collections.Generic;

namespace FastColoredTextBoxNS
{
    public class MacrosManager
    {
        private readonly FastColoredTextBox tb;
        private bool recording;

        /// <summary>The recorded characters and editing keys, in the order typed.</summary>
        internal readonly List<object> Steps = new List<object>();

        internal MacrosManager(FastColoredTextBox tb)
        {
            this.tb = tb;
        }

        /// <summary>Switched on, it forgets the last recording and records anew.</summary>
        public bool IsRecording
        {
            get { return recording; }
            set
            {
                if (value && !recording) Steps.Clear();
                recording = value;
            }
        }

        /// <summary>Stops recording and plays the recorded keys at the caret.</summary>
        public void ExecuteMacros()
        {
            IsRecording = false;
            foreach (object step in Steps.ToArray())
                tb.Replay(step);
        }
    }
}
