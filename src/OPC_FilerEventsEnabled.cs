using System;

namespace OPC_Milestone
{
    class OPC_FilerEventsEnabled
    {
        public bool isCameraRecordingEventEnabled;
        public bool isCameraMotionDetectorEventEnabled;
        public bool isCameraPtzEventEnabled;

        public OPC_FilerEventsEnabled()
        {
            isCameraRecordingEventEnabled = Convert.ToBoolean("true");
            isCameraMotionDetectorEventEnabled = Convert.ToBoolean("true");
            isCameraPtzEventEnabled = Convert.ToBoolean("true");
        }

        public OPC_FilerEventsEnabled(String _isCameraRecordingEventEnabled, 
                                                            String _isCameraMotionDetectorEventEnabled,
                                                                String _isCameraPtzEventEnabled)
        {
            isCameraRecordingEventEnabled = Convert.ToBoolean(_isCameraRecordingEventEnabled);
            isCameraMotionDetectorEventEnabled = Convert.ToBoolean(_isCameraMotionDetectorEventEnabled);
            isCameraPtzEventEnabled = Convert.ToBoolean(_isCameraPtzEventEnabled);
        }
    }
}
