namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration HaspActivateStatus, only used by the client
    /// </summary>
    public enum HaspActivateStatus
    {
        // No Error
        HASP_ACT_STATUS_OK = 0,  // Activation successful.
                                 //Inet Errors
        HASP_ACT_BASE = 3000,  // Base value
                               // Error values HASP_INET_BASE to HASP_INET_BASE + 999 (999 = IP_TIMEOUT)
        HASP_ACT_INET_ERROR_BASE = 3000,  // Base value
        /// <summary>
        /// Values from 3000 up are internet-layer errors; each is the base 3000 plus its code.
        /// </summary>
        HASP_ACT_INET_ERROR_LOAD_LIBRARY_FAILED = 3001,  // Failed to load library for internet support
        HASP_ACT_INET_ERROR_GET_PROC_ADDRESS_FAILED = 3002,  // Failed to get function address for internet support
        HASP_ACT_INET_ERROR_INITIALIZATION_FAILED = 3003,  // Internet initialization failed
        HASP_ACT_INET_ERROR_SET_CONNECT_TIMEOUT_FAILED = 3004,  // Cannot set connection timeout
        HASP_ACT_INET_ERROR_SET_SEND_TIMEOUT_FAILED = 3005,  // Cannot set send operation timeout
        HASP_ACT_INET_ERROR_SET_RECEIVE_TIMEOUT_FAILED = 3006,  // Cannot set receive operation timeout
        HASP_ACT_INET_ERROR_INVALID_URL = 3007,  // URL contains unknown scheme or is malformed
        HASP_ACT_INET_ERROR_CONNECT_FAILED = 3008,  // Failed to connect
        HASP_ACT_INET_ERROR_OPEN_REQUEST_FAILED = 3009,  // Failed to initialize request
        HASP_ACT_INET_ERROR_SEND_REQUEST_FAILED = 3010,  // Failed to send request
        HASP_ACT_INET_ERROR_BUFFER_REALLOC_FAILED = 3011,  // Failed to reallocate receive buffer
        HASP_ACT_INET_ERROR_INTERNET_READ_FAILED = 3012,  // Failed to read from internet
        HASP_ACT_INET_ERROR_HTTP_QUERY_INFO_FAILED = 3013,  // Failed to query for HTTP information
                                                           //Default Errors
        HASP_ACT_FIRST = 3100,  // Activation error values
        /// <summary>
        /// Values from 3100 up are general activation errors.
        /// </summary>
        HASP_ACT_GENERAL_ERROR = 3101,  // Undefined error
        HASP_ACT_INIT_FAILED = 3102,  // Failed to initialize activation handle
        HASP_ACT_CREATE_HASH_FAILED = 3103,  // Failed to create a request hash
        HASP_ACT_ADDRESS_LENGTH_ERROR = 3104,  // Address length invalid
        HASP_ACT_INVALID_PORT = 3105,  // Port invalid
        HASP_ACT_INVALID_HANDLER = 3106,  // Handle invalid
        HASP_ACT_INVALID_SERVER_NAME = 3107,  // Server name invalid
        HASP_ACT_INVALID_SETTING_OPTION = 3108,  // Setting option invalid
        HASP_ACT_INVALID_SETTING_VALUE = 3109,  // Setting value invalid
        HASP_ACT_SETTING_OPTION_NOT_SUPPORTED = 3110,  // Setting option not supported
        HASP_ACT_MEMORY_ALLOCATION_FAILED = 3111,  // Out of memory
                                                   //Invoke Errors
        HASP_ACT_INVOKER_ERROR_BASE = 3500,  // Base value
        /// <summary>
        /// Values from 3500 up come from the service call layer.
        /// </summary>
        HASP_ACT_INVOKER_GENERAL_ERROR = 3501,  // Undefined error
        HASP_ACT_INVOKER_INVALID_HANDLE = 3502,  // Invalid action handle
        HASP_ACT_INVOKER_METHOD_NOT_DEFINED = 3503,  // Method not defined
        HASP_ACT_INVOKER_REQUEST_HASH_IS_NULL = 3504,  // Request hash is null
        HASP_ACT_INVOKER_RESPONSE_HASH_IS_NULL = 3505,  // Response hash is null
        HASP_ACT_INVOKER_ALLOC_TAGLIST_FAILED = 3506,  // Failed to allocate tag list
        HASP_ACT_INVOKER_ENCODE_REQUEST_FAILED = 3507,  // Failed to encode request
        HASP_ACT_INVOKER_CONNECTION_FAILED = 3508,  // Failed to connect
        HASP_ACT_INVOKER_HTTP_ERROR = 3509,  // An http error occured. A http server may be down.
        HASP_ACT_INVOKER_DECODE_RESPONSE_FAILED = 3510,  // Failed to decode response
        HASP_ACT_INVOKER_NO_STATUS = 3511,  // No response status returned
        HASP_ACT_INVOKER_INVALID_STATUS = 3512,  // Response status invalid
        HASP_ACT_INVOKER_SERVER_ERROR = 3513,  // Server error
        HASP_ACT_INVOKER_NOT_LOGGEDIN = 3514,  // Invocator not logged in
        HASP_ACT_INVOKER_INVALID_SERVICE = 3515,  // Service is invalid
        HASP_ACT_INVOKER_HASH_ALLOCATION_FAILED = 3516,  // Hash cannot be allocated
        HASP_ACT_INVOKER_NO_SESSION_ID_RETURNED = 3517,  // No session id returned by the server
        HASP_ACT_INVOKER_NO_SERVICES_RETURNED = 3518,  // No services available
        HASP_ACT_INVOKER_LOAD_COMM_LIBRARY_FAILED = 3519,  // Failed to load communication library
        HASP_ACT_INVOKER_LOGIN_FAILED = 3520,  // Login failed
        HASP_ACT_INVOKER_USER_IS_LOCKED = 3521,  // User is locked
        HASP_ACT_INVOKER_MISSING_PARAMETERS_HASH = 3522,  // Missing parameters hash
        HASP_ACT_INVOKER_INCOMPLETE_PROXY_SETTINGS = 3523,  // Incomplete proxy settings
        HASP_ACT_INVOKER_INVALID_PROXY_PORT = 3524,  // Invalid proxy port
        HASP_ACT_INVOKER_MEMORY_ALLOCATION_FAILED = 3525,  // Memory allocation failed
                                                           //Licence server Errors
        HASP_ACT_SERVER_FIRST = 4000,  // First error returned by license server
        /// <summary>
        /// Values from 4000 up are returned by the licence server; only the listed codes have
        /// names, and other codes in that range are possible.
        /// </summary>
        HASP_ACT_SERVER_C2V_NOT_UP_TO_DATE = 4171,  // The given C2V is not up to date
        HASP_ACT_SERVER_C2V_INVALID = 4172,  // Invalid date in C2V
        HASP_ACT_SERVER_NO_ORDER_AVAILABLE_FOR_KEY = 4173,  // NO order available for the given key
        HASP_ACT_SERVER_INTERNAL_LICENSING_ERROR = 4174,  // Internal Error
        HASP_ACT_SERVER_PRODUCT_KEY_IS_LOCKED = 4175,  // Licensing key locked (supply counter exhausted)
        HASP_ACT_SERVER_PRODUCT_KEY_EXHAUSTED = 4179,  // Activation limit reached
        HASP_ACT_SERVER_BAD_KEY_TYPE_FOR_ORDER = 4180,  // Bad key type for given order
        HASP_ACT_SERVER_OTHER_ORDERS_ARE_PENDING = 4181,  // No order available for the given key. Others are pending.
        HASP_ACT_SERVER_HL_PRODUCT_ON_SL_KEY = 4182,  // Hardware locking product entered on software locking key
        HASP_ACT_SERVER_SL_PRODUCT_ON_HL_KEY = 4183,  // Software locking product entered on hardware locking key
        HASP_ACT_SERVER_LICENSING_ERROR = 4322,  // Internal Error
        HASP_ACT_SERVER_KEY_ORDER_MISMATCH = 4332,  // Key and order don't match
        HASP_ACT_SERVER_C2V_INTERPRETING_PROBLEM = 4349,  // C2V interpreting problem
        /// <summary>
        /// This name has the same value 4349 as the member above, so converting 4349 to a name may
        /// give either one.
        /// </summary>
        HASP_ACT_SERVER_C2V_INTERPRETATION_PROBLEM = 4349,  // C2V interpreting problem
        HASP_ACT_SERVER_MISSING_PARAMETER = 4510,  // Missing parameter
        HASP_ACT_SERVER_INVALID_PARAMETER_SENT = 4514,  // Invalid parameter sent
        HASP_ACT_SERVER_IS_NOT_LICENSED = 4801,  // You are not licensed for this activation service
        HASP_ACT_SERVER_C2V_HAS_CLONE = 4802  // Product cannot be activated with a cloned c2v file
    }
}
