/*
 * Identifies device server disc and recording figures by fixed numbers 1 to 50, with no zero
 * member. After the general disc values 1 to 12, five areas each take a block of five in the same
 * order: total, used, used percent, size per day and free.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration DSRecordingParameterID
    /// </summary>
    public enum DSRecordingParameterID
    {
        DiscSize = 1,
        FreeSizeOnDisc = 2,
        NoRecordsUsedSize = 3,
        Reserved1 = 4,

        MaxSizeDisc = 5,
        MaxSizeRecordings = 6,
        UsedSizeRecords = 7,
        UsedSizeRecordsPercent = 8,
        MaxSizeArchivRecordings = 9,
        MaxSizeSmartSearch = 10,
        MinFreeDiscSpace = 11,
        UsedSizeSleepingRecordings = 12,

        FixedRingTotalDiscSpace = 13,
        FixedRingUsedDiscSpace = 14,
        FixedRingUsedPercent = 15,
        FixedRingSizePerDay = 16,
        FixedRingFreeDiscSpace = 17,

        /// <summary>
        /// The fixed order gives each figure the same offset in its block. LiveUsedPercent 20 is 18
        /// + 2, just as FixedRingUsedPercent 15 is 13 + 2 and PermArchiveUsedPercent 35 is 33 + 2.
        /// </summary>
        LiveTotalDiscSpace = 18,
        LiveUsedDiscSpace = 19,
        LiveUsedPercent = 20,
        LiveSizePerDay = 21,
        LiveFreeDiscSpace = 22,

        HistoryTotalDiscSpace = 23,
        HistoryUsedDiscSpace = 24,
        HistoryUsedPercent = 25,
        HistorySizePerDay = 26,
        HistoryFreeDiscSpace = 27,

        SinglePictureTotalDiscSpace = 28,
        SinglePictureUsedDiscSpace = 29,
        SinglePictureUsedPercent = 30,
        SinglePictureSizePerDay = 31,
        SinglePictureFreeDiscSpace = 32,

        PermArchiveTotalDiscSpace = 33,
        PermArchiveUsedDiscSpace = 34,
        PermArchiveUsedPercent = 35,
        PermArchiveSizePerDay = 36,
        PermArchiveFreeDiscSpace = 37,

        DynRecBuffer = 38,
        DynOverProvisioning = 39,

        /// <summary>
        /// The DynRing block runs 40 to 50 and does not follow the five-value pattern.
        /// </summary>
        DynRingSumMaxSize = 40,
        DynRingTotalDiscSpace = 41,
        DynRingUsedDiscSpace = 42,
        DynRingUsedPercent = 43,
        DynRingSizePerDay = 44,
        DynRingUsedReservedDiscSpace = 45,
        DynRingSizeRedundant = 46,
        DynRingFreeDiscSpace = 47,
        DynRingSizeOverwriteable = 48,
        DynRingReservedDiscSpace = 49,
        DynRingRecorders = 50,
    }
}
