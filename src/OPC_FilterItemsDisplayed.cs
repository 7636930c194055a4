/*
 * Seven flags for which item kinds are shown or enabled: trigger events, recording servers,
 * speakers, outputs, microphones, inputs and cameras. The parameterless constructor turns all of
 * them on.
 */
using System;

namespace OPC_Milestone
{
    class OPC_FilterItemsDisplayed
    {
        public bool isTriggerEventEnabled;
        public bool isRecordingServerEnabled;
        public bool isSpeakerDisplayed;
        public bool isOutputDisplayed;
        public bool isMicrophoneDisplayed;
        public bool isInputDisplayed;
        public bool isCameraDisplayed;

        public OPC_FilterItemsDisplayed()
        {
            isTriggerEventEnabled = true;
            isRecordingServerEnabled = true;
            isSpeakerDisplayed = true;
            isOutputDisplayed = true;
            isMicrophoneDisplayed = true;
            isInputDisplayed = true;
            isCameraDisplayed = true;
        }

        /// <summary>
        /// The arguments are positional strings of one type, so their order must match the field
        /// order above. Each is parsed with Convert.ToBoolean: null gives false, and text other
        /// than true or false, in any case, throws FormatException.
        /// </summary>
        public OPC_FilterItemsDisplayed(String _isTriggerEvent, String _isRecordingServer, String _isSpeakerDisplayed, 
                                                    String _isOutputDisplayed, String _isMicrophoneDisplayed, 
                                                        String _isInputDisplayed, String _isCameraDisplayed)
        {
            isTriggerEventEnabled = Convert.ToBoolean(_isTriggerEvent);
            isRecordingServerEnabled = Convert.ToBoolean(_isRecordingServer);
            isSpeakerDisplayed = Convert.ToBoolean(_isSpeakerDisplayed);
            isOutputDisplayed = Convert.ToBoolean(_isOutputDisplayed);
            isMicrophoneDisplayed = Convert.ToBoolean(_isMicrophoneDisplayed);
            isInputDisplayed = Convert.ToBoolean(_isInputDisplayed);
            isCameraDisplayed = Convert.ToBoolean(_isCameraDisplayed);
        }
    }
}
