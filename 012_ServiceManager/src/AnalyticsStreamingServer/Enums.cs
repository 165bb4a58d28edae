namespace AnalyticsStreamingServer
{
    /// <summary>
    /// Different Alert modules in NetSDK.
    /// </summary>
    public enum Module
    {
        /// <summary>Different Alert modules in NetSDK.</summary>
        none = 0,
        /// <summary><see cref="AIGaussianLoiteringRuler" />.</summary>
        ipsloitering = 1,
        /// <summary><see cref="AIGaussianMovingObjectRuler" />.</summary>
        ipsmotion = 2,
        /// <summary><see cref="AIGaussianObjectLeftAndRemovedRuler" />.</summary>
        ipsindoor = 3,
        /// <summary><see cref="AIGaussianIntrusionRuler" />.</summary>
        ipsintrusion = 4,
        /// <summary><see cref="AIGaussianSabotageRuler" />.</summary>
        ipssabotage = 5
    }

    /// <summary>
    /// VAmodule platform loaded on the camera.
    /// </summary>
    public enum CameraVAModulePlatform
    {
        /// <summary>Not yet verified.</summary>
        None = 0,
        /// <summary>Supported Axis Camera.</summary>
        Axis_ACAP = 1,
        /// <summary>Supported Hikvision Camera.</summary>
        Hik_HEOP = 2
    }

    /// <summary>
    /// Milestone Metadata type as Binary and/or Onvif.
    /// </summary>
    public enum MilestoneMetadataType
    {
        /// <summary>Onvif Metadata.</summary>
        OnvifMetadata = 1,
        /// <summary>Binary Metadata.</summary>
        BinaryMetadata = 2,
        /// <summary>Both Binary and Onvif Metadata.</summary>
        Onvif_And_BinaryMetadata = 3,
    }
}
