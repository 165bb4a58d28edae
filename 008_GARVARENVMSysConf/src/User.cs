/*
 * Holds one user's login settings: UID, name, active flag, two passwords with a flag for using the
 * second, and password-expiry rules.
 */
using System;

namespace GARVAREN.VM.SysConf
{
    public class User : ICloneable
    {
        public bool UserPasswordNeverExpires { get; set ; }

        public DateTime UserPasswordExpiryDate { get; set; }

        public bool UserMustChangePasswordNextLogon { get; set; }

        public uint UserUID { get; set; }

        public bool UserActive { get; set; }

        public string UserName { get; set; }

        public string UserPassword { get; set; }

        public bool UserUseSecondPassword { get; set; }

        public string UserSecondPassword { get; set; }


        /// <summary>
        /// Only the never-expires flag is set here; the other flags start false, the strings null
        /// and the expiry date at DateTime.MinValue.
        /// </summary>
        public User ()
        {
            UserPasswordNeverExpires = true;
        }

        /// <summary>
        /// A shallow copy is independent here because every property is a value type or an
        /// immutable string.
        /// </summary>
        public object Clone()
        {
            object theClone = MemberwiseClone();

            return theClone;
        }

    }
}
