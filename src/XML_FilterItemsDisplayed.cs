/*
 * Holds ten display and event filter flags as text, each starting as "true", and turns each one
 * into a bool through a matching getter. The fields are public, so they can be set directly (for
 * example, when the object is filled from XML) and are then read through the getters. Every getter
 * follows one pattern: text that Convert.ToBoolean rejects falls back to true, so a malformed
 * entry leaves its item shown or enabled rather than hidden.
 */
using System;

namespace OPC_Milestone
{
    public class XML_FilterItemsDisplayed
    {
        /// <summary>
        /// The flags are kept as raw text rather than bools, so any value can be stored and is only
        /// interpreted when its getter is called.
        /// </summary>
        public string strTriggerEventDisplayed;
        public string strRecordingServerDisplayed;
        public string strSpeakerDisplayed;
        public string strOutputDisplayed;
        public string strMicrophoneDisplayed;
        public string strInputDisplayed;
        public string strCameraDisplayed;
        public string strCameraRecordingEventEnabled;
        public string strCameraMotionDetectorEventEnabled;
        public string strCameraPtzEventEnabled;

        /// <summary>
        /// Every flag starts as "true", so an object whose fields are never overwritten reports
        /// everything as displayed and enabled.
        /// </summary>
        public XML_FilterItemsDisplayed()
        {
            strTriggerEventDisplayed = "true";
            strRecordingServerDisplayed = "true";
            strSpeakerDisplayed = "true";
            strOutputDisplayed = "true";
            strMicrophoneDisplayed = "true";
            strInputDisplayed = "true";
            strCameraDisplayed = "true";
            strCameraRecordingEventEnabled = "true";
            strCameraMotionDetectorEventEnabled = "true";
            strCameraPtzEventEnabled = "true";
        }
        public bool getIsTriggerEventDisplayed()
        {
            try
            {
                // Convert.ToBoolean accepts "true" or "false" in any letter case with surrounding
                // whitespace, so " False " gives false, and a null field gives false rather than
                // the fallback.
                return Convert.ToBoolean(this.strTriggerEventDisplayed);
            }
            catch
            {
                // Any other text, such as "1" or "yes", makes Convert.ToBoolean throw, and the
                // catch returns true.
                return true;
            }
        }
        public bool getIsRecordingServerDisplayed()
        {
            try
            {
                return Convert.ToBoolean(this.strRecordingServerDisplayed);
            }
            catch
            {
                return true;
            }
        }
        public bool getIsSpeakerDisplayed()
        {
            try
            {
                return Convert.ToBoolean(this.strSpeakerDisplayed);
            }
            catch
            {
                return true;
            }
        }
        public bool getIsOutputDisplayed()
        {
            try
            {
                return Convert.ToBoolean(this.strOutputDisplayed);
            }
            catch
            {
                return true;
            }
        }
        public bool getIsMicrophoneDisplayed()
        {
            try
            {
                return Convert.ToBoolean(this.strMicrophoneDisplayed);
            }
            catch
            {
                return true;
            }
        }
        public bool getIsInputDisplayed()
        {
            try
            {
                return Convert.ToBoolean(this.strInputDisplayed);
            }
            catch
            {
                return true;
            }
        }
        public bool getIsCameraDisplayed()
        {
            try
            {
                return Convert.ToBoolean(this.strCameraDisplayed);
            }
            catch
            {
                return true;
            }
        }
        /// <summary>
        /// The three camera event getters below parse and fall back exactly like the display
        /// getters above.
        /// </summary>
        public bool getIsCameraRecordingEventEnabled()
        {
            try
            {
                return Convert.ToBoolean(this.strCameraRecordingEventEnabled);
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
                return Convert.ToBoolean(this.strCameraMotionDetectorEventEnabled);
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
                // A value of "0" throws here and so yields true, not false.
                return Convert.ToBoolean(this.strCameraPtzEventEnabled);
            }
            catch
            {
                return true;
            }
        }
    }
}
