/*
 * Stores three camera event switches as strings and reads each back as a bool, counting unparsable
 * text as enabled.
 */
using System;

namespace OPC_Milestone
{
    public class XML_FilterEventsEnabled
    {

        public string strCameraRecordingEventEnabled;
        public string strCameraMotionDetectorEventEnabled;
        public string strCameraPtzEventEnabled;

        /// <summary>
        /// Every switch starts enabled until a caller stores another string.
        /// </summary>
        public XML_FilterEventsEnabled()
        {
            strCameraRecordingEventEnabled = "true";
            strCameraMotionDetectorEventEnabled = "true";
            strCameraPtzEventEnabled = "true";
        }

        public bool getIsCameraRecordingEventEnabled()
        {
            // Convert.ToBoolean takes "true" or "false" in any case and gives false for null;
            // other text such as "yes" throws, so the catch returns true.
            try
            {
                return Convert.ToBoolean(strCameraRecordingEventEnabled);
            }
            catch
            {
                return true;
            }
        }

        public bool getIsCameraMotionDetectorEventEnabled()
        {
            try
            {
                return Convert.ToBoolean(strCameraMotionDetectorEventEnabled);
            }
            catch
            {
                return true;
            }
        }

        public bool getIsCameraPtzEventEnabled()
        {
            try
            {
                return Convert.ToBoolean(strCameraPtzEventEnabled);
            }
            catch
            {
                return true;
            }
        }
    }
}
