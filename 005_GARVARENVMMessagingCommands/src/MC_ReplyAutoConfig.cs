/*
 * Returns configuration text for one controlled device as an XmlCommand tagged MC_ReplyAutoConfig.
 * The constructor turns the config string into a byte array with Compression.StringToArray and
 * keeps only that form. The XMLConfig property runs Compression.ArrayToString on every read to
 * give back text, so repeated reads repeat the conversion. The other values are stored and
 * returned unchanged.
 */
using GARVAREN.VM.CommonEnums;
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// 連携録画用カメラの自動登録用コンフィグ情報返却メッセージ
    /// </summary>
    [Serializable]
    public class MC_ReplyAutoConfig : XmlCommand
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
        public string XMLConfig
        {
            // Each call converts the stored bytes again; a caller reading it several times pays
            // for the conversion each time.
            get { return Compression.ArrayToString(this.xmlConfig); }
        }

        /// <summary>
        /// The only field not kept in the type it was passed in; the text form exists only through
        /// XMLConfig.
        /// </summary>
        private byte[] xmlConfig;

        /// <summary>バージョン</summary>
        [System.Xml.Serialization.SoapIgnore]
        public int VersionConfig
        {
            get { return this.versionConfig; }
        }

        private int versionConfig;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="autoConfigType">自動設定タイプ</param>
        /// <param name="xmlConfig">コンフィグ情報</param>
        public MC_ReplyAutoConfig
            (
            uint managementUID,
            int controllID,
            int controllInstance,
            int autoConfigType,
            string xmlConfig,
             int versionConfig
            )
            : base(XmlCommandID.MC_ReplyAutoConfig)
        {
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.autoConfigType = autoConfigType;
            // The conversion runs here, on the sending side. Any exception from StringToArray
            // comes out of the constructor and no message is built.
            this.xmlConfig = Compression.StringToArray(xmlConfig);
            // Stored as a plain int; nothing in this class compares it with another version.
            this.versionConfig = versionConfig;
        }
    }
}
