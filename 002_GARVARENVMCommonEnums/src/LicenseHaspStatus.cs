namespace GARVAREN.VM.CommonEnums
{
	/// <summary>
	/// Codes 0 to 66 run without gaps; above that only the listed sparse values exist, so casting
	/// an arbitrary integer can give an unnamed value. Unknow at -1 lies outside every listed
	/// block.
	/// </summary>
	public enum LicenseHaspStatus
	{
		Unknow = -1,

		/// <summary>
		/// StatusOk is 0, so a default-initialised status reads as success; assign Unknow
		/// explicitly when no result exists yet.
		/// </summary>
		StatusOk = 0, // No error.
		
		InvalidAddress = 1, // The address is not a valid memory location.

		InvalidFeature = 2, // The feature ID does not exist in the key (or the user does not have access to it because of type of user protection).

		NotEnoughMemory = 3, // Could not allocate the required memory.

		TooManyOpenFeatures = 4, // The maximum number of features for this key has been exceeded.

		AccessDenied = 5, // Encryption or decryption of data is not possible because the target feature is empty, or there was an attempt to access the memory of a feature that does not belong to the application (i.e. the session handle and/or the feature ID is/are invalid).

		IncompatibleFeature = 6, // The feature ID is not compatible with this function.

		HaspNotFound = 7, // The requested hardware key cannot be found.

		ContainerNotFound = 8, // container not found

		BufferTooShort = 9, // The buffer is too short.

		InvalidHandle = 10, // The handle does not exist or is no longer valid. Only valid handles can access sessions.

		InvalidFile = 11, // The license file/license data is invalid.

		DriverTooOld = 12, // The driver version is too old for this key.

		NoTime = 13, // The clock/time services vcode software has no time initialized.

		SystemError = 14, // Internal system error occurred.

		DriverNotFound = 15, // The HASP Admin Control Center could not find the sentinel LDK license manager.

		InvalidFormat = 16, // The update is not in an understandable/readable format.

		RequestNotSupported = 17, // The request/operation is not supported.

		InvalidUpdateObject = 18, // The supplied object does not contain the appropriate data.

		KeyIdNotFound = 19, // The ID of the received key does not match the ID of the target key.

		InvalidUpdateData = 20, // The content of the supplied object is invalid.

		UpdateNotSupported = 21, // The update is currently not supported.

		InvalidUpdateCounter = 22, // The update counter of the key is higher than the supplied update object.

		InvalidVendorCode = 23, // Invalid vendor code supplied by developer.

		EncryptionNotSupported = 24, // method not supported by key

		InvalidTime = 25, // Used by vcodetime functions when the time(s) used as parameters are unusable.

		NoBatteryPower = 26, // The battery of the HASP Time does not have enough power.

		UpdateNoAckSpace = 27, // The HASP device on which the update is being applied does not have enough memory for ACKs.

		TerminalServiceDetected = 28, // The application is being executed in an unsupported Terminal Services environment.

		FeatureNotImplemented = 29, // This function/object is not implemented on this module.

		UnknownAlgorithm = 30, // The key does not find the algorithm to be used for cryptographic functions.

		InvalidSignature = 31, // The library detected an invalid digital signature. It is recommended to process the API with an explicit user dialog.

		FeatureNotFound = 32, // Feature not found.

		NoLog = 33, // It is not possible to log the number of calls from this IP address.

		LocalCommErr = 34, // There is a (local) communication problem.

		UnknownVcode = 35, // The vendor code is unknown.

		InvalidXmlSpec = 36, // The key query specification (the input argument) is incorrect (wrong format, wrong version, etc.)

		InvalidXmlScope = 37, // The key query scope (input argument) is incorrect (wrong format, etc.).

		TooManyKeys = 38, // There are too many keys on the device.

		TooManyUsers = 39, // There are too many users accessing the resource in the current session.

		BrokenSession = 40, // The current communication session with the HASP device/ Sentinel LDK network server is broken.

		RemoteCommErr = 41, // A network transmission error occurred when communicating with the HASP device/Sentinel LDK network server.

		FeatureExpired = 42, // A trial version of the feature has expired.

		TooOldLM = 43, // The version of the network server is incompatible with the keys in the network.

		DeviceError = 44, // A general error occurred.

		UpdateBlocked = 45, // No update was applied because the update counter of the key does not match the update counter of the supplied update object.

		TimeError = 46, // No reliable time retrieved.

		SecureChannelError = 47, // No secure channel is available.

		CorruptStorage = 48, // Possible directory corruption.

		VendorLibNotFound = 49, // Vendor library not found (only on PocketPC or Windows CE).

		InvalidVendorLib = 50, // Invalid vendor library (only on PocketPC or Windows CE).

		EmptyScopeResults = 51, // No matching keys found (hasp_login / hasp_logout GO tool).

		VMDetected = 52, // A supported virtual environment detected.

		HardwareModified = 53, // Checksum error in the product executable file, possibly due to malicious modification or corruption of the file.

		UserDenied = 54, // The user has denied the respective operation.

		UpdateTooOld = 55, // The supplied update does not match the key's state for counter and maskcode.

		UpdateTooNew = 56, // The supplied update is higher than the key's current state.

		VLibTooOld = 57, // The library matching the firmware is too old.

		UploadError = 58, // Error while serializing a HASP key for internal Group Manager upload.

		InvalidRecipient = 59, // Invalid email for activation by email function.

		InvalidDetachAtion = 60, // Invalid combination of recipient and product for detachNgo function.

		TooManyProducts = 61, // The product list exceeded the limit.

		InvalidProducts = 62, // Some products in the list are mutually exclusive.

		UnknownRecipient = 63, // The specified recipient does not exist.

		InvalidDuration = 64, // The license is always locked, because the 'valid until time' is less than the 'valid until time'.

		CloneDetected = 65, // A cloned key was detected.

		NoApiDylib = 66,		// API library file not found.
		/// <summary>
		/// Numbering jumps from 66 to 401. Values are fixed, so a new code must take its own
		/// explicit number rather than follow the previous member.
		/// </summary>
		InvApiDylib = 401,		// Invalid API library.
		/// <summary>
		/// Codes from 500 upward form a separate block; 504 to 524, 526 to 599, 601 to 649 and 652
		/// to 697 are not assigned here.
		/// </summary>
		InvalidObject = 500, // The object is invalid (for details see hasp_configuration).

		InvalidParameter = 501, // Invalid input parameter.

		AlreadyLoggedIn = 502, // There is already an active session with the Admin Control Center.

		AlreadyLoggedOut = 503, // The impersonated server vendor key is already logged out.

		OperationFailed = 525, // Operation failed.

		NoExtensionBlock = 600, // The key is not protected with ethernet protocol.

		InvalidPortType = 650, // You cannot login for activation with given port type.

		InvalidPort = 651, // Invalid local port.

		NotImplemented = 698, // API not implemented.

		InternalError = 699 // Internal server error.

	}
}
