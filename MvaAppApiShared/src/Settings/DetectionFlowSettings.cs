/*
 * Options for one detection run, with a multi-line ToString for display. Both durations start at
 * one second and every flag starts false, so a new instance requests nothing until its properties
 * are set.
 */
using System.Text;

namespace MvaAppApiShared.Settings
{
    public class DetectionFlowSettings
    {
        public DetectionFlowSettings()
        {
            ListeningTimeInSeconds = 1;
            SpeakingTimeInSeconds = 1;
        }

        public bool SaveAudioFile { get; set; }
        public bool PlaySound { get; set; }

        public bool SetListening { get; set; }
        /// <summary>
        /// An unsigned int, so a negative duration cannot be stored; it can still be set to zero.
        /// </summary>
        public uint ListeningTimeInSeconds { get; set; }

        public bool SetSpeaking { get; set; }
        public uint SpeakingTimeInSeconds { get; set; }

        public bool RequestForegroundActivation { get; set; }

        public override string ToString()
        {
            var s = new StringBuilder();
            // Writes one "Name: value" line per property, each ending in a newline.
            // RequestForegroundActivation comes first, which is not the declaration order.
            s.AppendLine($"RequestForegroundActivation: {this.RequestForegroundActivation}");
            s.AppendLine($"SaveAudioFile: {this.SaveAudioFile}");
            s.AppendLine($"PlaySound: {this.PlaySound}");
            s.AppendLine($"SetListening: {this.SetListening}");
            s.AppendLine($"ListeningTimeInSeconds: {this.ListeningTimeInSeconds}");
            s.AppendLine($"SetSpeaking: {this.SetSpeaking}");
            s.AppendLine($"SpeakingTimeInSeconds: {this.SpeakingTimeInSeconds}");

            return s.ToString();
        }
    }
}
