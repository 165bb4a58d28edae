/*
 * Answers a request about one ONVIF camera as an XmlCommand tagged MC_ReplyONVIFCamera. It
 * identifies the camera through management, device server and camera UIDs plus a controlled device
 * type and instance. It also carries the camera's IP string, an integer error, an error message
 * and an OnvifCameraInformation object. All nine values are set in the constructor in that order
 * and returned unchanged by read-only properties.
 */
using System;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Change, 6.1.0.0, Support RecordingLink for GARVAREN camera
    ///     ONVIF情報の返却メッセージ [MRM->MPU]
    /// </summary>
    [Serializable]
    public class MC_ReplyONVIFCamera : XmlCommand
    {
        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID
        {
            get { return this.managementUID; }
        }

        private uint managementUID;

        [System.Xml.Serialization.SoapIgnore]
        public uint DeviceServerUID
        {
            get { return this.deviceServerUID; }
        }

        private uint deviceServerUID;

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        /// <summary>
        /// Three uint identifiers come in a row, taken positionally by the constructor, so a swap
        /// of managementUID, deviceServerUID or cameraUID still compiles.
        /// </summary>
        private uint cameraUID;

        [System.Xml.Serialization.SoapIgnore]
        public int ControllID
        {
            get { return this.controllID; }
        }

        private int controllID;

        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance
        {
            get { return this.controllInstance; }
        }
        
        private int controllInstance;

        [System.Xml.Serialization.SoapIgnore]
        public string OnvifCameraIP
        {
            get { return this.onvifCameraIP; }
        }
        
        /// <summary>
        /// Stored as an ordinary string; its format is not parsed or checked here.
        /// </summary>
        private string onvifCameraIP;

        [System.Xml.Serialization.SoapIgnore]
        public int OnvifError
        {
            get { return this.onvifError; }
        }

        /// <summary>
        /// Nothing here ties the error value to the message or to the camera information. Any
        /// combination, including all three set or both references null, is accepted.
        /// </summary>
        private int onvifError;

        [System.Xml.Serialization.SoapIgnore]
        public string OnvifErrorMessage
        {
            get { return this.onvifErrorMessage; }
        }

        private string onvifErrorMessage;

        [System.Xml.Serialization.SoapIgnore]
        public OnvifCameraInformation OnvifCameraInformation
        {
            get { return this.onvifCameraInformation; }
        }

        /// <summary>
        /// Held by reference as passed, so the message shares this object with its creator; null is
        /// accepted.
        /// </summary>
        private OnvifCameraInformation onvifCameraInformation;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="managementUID">ManagementServerのUID</param>
        /// <param name="deviceServerUID">DeviceServerUID</param>
        /// <param name="cameraUID">デバイスのUID</param>
        /// <param name="controllID">デバイスのタイプ</param>
        /// <param name="controllInstance">デバイスのインスタンス</param>
        /// <param name="onvifCameraIP">カメラのIPアドレス</param>
        /// <param name="onvifError">ONVIFのエラー情報</param>
        /// <param name="onvifErrorMessage">ONVIFのエラーメッセージ</param>
        /// <param name="onvifCameraInformation">カメラ情報</param>
        public MC_ReplyONVIFCamera
            (
            uint managementUID,
            uint deviceServerUID,
            uint cameraUID,
            int controllID,
            int controllInstance,
            string onvifCameraIP,
            int onvifError,
            string onvifErrorMessage,
            OnvifCameraInformation onvifCameraInformation
            )
            : base(XmlCommandID.MC_ReplyONVIFCamera)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.onvifCameraIP = onvifCameraIP;
            this.onvifError = onvifError;
            this.onvifErrorMessage = onvifErrorMessage;
            this.onvifCameraInformation = onvifCameraInformation;
        }
    }
}
