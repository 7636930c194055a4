using System;

namespace OPC_Milestone
{
    class OPC_FilerItemsDisplayed
    {
        public bool isTriggerEventEnabled;
        public bool isRecordingServerEnabled;
        public bool isSpeakerDisplayed;
        public bool isOutputDisplayed;
        public bool isMicrophoneDisplayed;
        public bool isInputDisplayed;
        public bool isCameraDisplayed;

        public OPC_FilerItemsDisplayed()
        {
            isTriggerEventEnabled = Convert.ToBoolean("true");
            isRecordingServerEnabled = Convert.ToBoolean("true");
            isSpeakerDisplayed = Convert.ToBoolean("true");
            isOutputDisplayed = Convert.ToBoolean("true");
            isMicrophoneDisplayed = Convert.ToBoolean("true");
            isInputDisplayed = Convert.ToBoolean("true");
            isCameraDisplayed = Convert.ToBoolean("true");
        }

        public OPC_FilerItemsDisplayed(String _isTriggerEvent, String _isRecordingServer, String _isSpeakerDisplayed, 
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
