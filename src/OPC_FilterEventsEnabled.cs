/*
 * Three on/off flags for camera recording, motion-detector and PTZ events; all three are true by
 * default.
 */
using System;

namespace OPC_Milestone
{
    class OPC_FilterEventsEnabled
    {
        public bool isCameraRecordingEventEnabled;
        public bool isCameraMotionDetectorEventEnabled;
        public bool isCameraPtzEventEnabled;

        public OPC_FilterEventsEnabled()
        {
            isCameraRecordingEventEnabled = true;
            isCameraMotionDetectorEventEnabled = true;
            isCameraPtzEventEnabled = true;
        }

        /// <summary>
        /// Each string goes through Convert.ToBoolean: "true" or "False" in any case parse, null
        /// gives false, and any other text throws FormatException.
        /// </summary>
        public OPC_FilterEventsEnabled(String _isCameraRecordingEventEnabled, 
                                                            String _isCameraMotionDetectorEventEnabled,
                                                                String _isCameraPtzEventEnabled)
        {
            isCameraRecordingEventEnabled = Convert.ToBoolean(_isCameraRecordingEventEnabled);
            isCameraMotionDetectorEventEnabled = Convert.ToBoolean(_isCameraMotionDetectorEventEnabled);
            isCameraPtzEventEnabled = Convert.ToBoolean(_isCameraPtzEventEnabled);
        }
    }
}
