/*
 * Returns default configuration text for one controlled device as an XmlCommand tagged
 * MC_ReplyDefaultAutoConfig. It mirrors MC_ReplyAutoConfig field for field, but carries its own
 * command ID and names the text DefaultXMLConfig. The config is held as a byte array made by
 * Compression.StringToArray and read back through Compression.ArrayToString. Every value is fixed
 * in the constructor and cannot change later.
 */
using GARVAREN.VM.CommonEnums;
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// 連携録画用カメラの自動登録デフォルトコンフィグ情報返却メッセージ
    /// </summary>
    [Serializable]
    public class MC_ReplyDefaultAutoConfig : XmlCommand
    {
        /// <summary>ManagementServer UID</summary>
        [System.Xml.Serialization.SoapIgnore]
        public uint ManagementUID
        {
            get { return this.managementUID; }
        }

        private uint managementUID;


        /// <summary>コントロールして(たデバイスのタイプ</summary>
        [System.Xml.Serialization.SoapIgnore]
        public int ControllID
        {
            get { return this.controllID; }
        }

        private int controllID;

        /// <summary>コントロールして(たデバイスのインスタンス番号</summary>
        [System.Xml.Serialization.SoapIgnore]
        public int ControllInstance
        {
            get { return this.controllInstance; }
        }

        private int controllInstance;

        /// <summary>自動設定タイプ</summary>
        [System.Xml.Serialization.SoapIgnore]
        public int AutoConfigType
        {
            get { return this.autoConfigType; }
        }

        private int autoConfigType;

        /// <summary>コンフィグ情報</summary>
        [System.Xml.Serialization.SoapIgnore]
        public string DefaultXMLConfig
        {
            // Each read runs the conversion again on the stored bytes rather than returning a kept
            // string.
            get { return Compression.ArrayToString(this.defaultXMLConfig); }
        }

        private byte[] defaultXMLConfig;

        /// <summary>バージョン</summary>
        [System.Xml.Serialization.SoapIgnore]
        public int VersionConfig
        {
            get { return this.versionConfig; }
        }

        /// <summary>
        /// Kept as passed; nothing here checks it against any other version number.
        /// </summary>
        private int versionConfig;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="managementUID">ManagementServer UID</param>
        /// <param name="controllID">コントロールして(たデバイスのタイプ</param>
        /// <param name="controllInstance">コントロールして(たデバイスのインスタンス番号</param>
        /// <param name="autoConfigType">自動設定タイプ</param>
        /// <param name="defaultXMLConfig">デフォルトコンフィグ情報</param>
        public MC_ReplyDefaultAutoConfig
            (
            uint managementUID,
            int controllID,
            int controllInstance,
            int autoConfigType,
            string defaultXMLConfig,
             int versionConfig
            )
            : base(XmlCommandID.MC_ReplyDefaultAutoConfig)
        {
            // The constructor takes six values; versionConfig is the last and is stored unchanged.
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.autoConfigType = autoConfigType;
            // The conversion happens at construction, so an exception from StringToArray leaves no
            // message built.
            this.defaultXMLConfig = Compression.StringToArray(defaultXMLConfig);
            this.versionConfig = versionConfig;
        }
    }
}
