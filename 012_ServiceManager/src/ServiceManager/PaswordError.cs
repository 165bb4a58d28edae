using System.Collections.Generic;
using System.Linq;

namespace ServiceManager
{
    /// <summary>
    /// Which password guidelines a password breaks: at least eight characters, with upper and lower
    /// case letters, a number and a special character, and not equal to the user name. A new
    /// instance breaks none.
    /// </summary>
    public class PaswordError
    {
        public const int MinimumLength = 8;

        public bool TooShort;
        public bool NoUppercaseLetter;
        public bool NoLowercaseLetter;
        public bool NoNumber;
        public bool NoSpecialCharacter;
        public bool SameAsUser;

        public PaswordError()
        {
        }

        public static PaswordError CheckPassword(string user, string password)
        {
            password = password ?? string.Empty;
            return new PaswordError
            {
                TooShort = password.Length < MinimumLength,
                NoUppercaseLetter = !password.Any(char.IsUpper),
                NoLowercaseLetter = !password.Any(char.IsLower),
                NoNumber = !password.Any(char.IsDigit),
                NoSpecialCharacter = password.All(char.IsLetterOrDigit),
                SameAsUser = !string.IsNullOrEmpty(user) && string.Equals(user, password, System.StringComparison.OrdinalIgnoreCase)
            };
        }

        public bool IsValid()
        {
            return !(TooShort || NoUppercaseLetter || NoLowercaseLetter || NoNumber || NoSpecialCharacter || SameAsUser);
        }

        /// <summary>
        /// One line for each guideline the password breaks.
        /// </summary>
        public List<string> Messages()
        {
            List<string> messages = new List<string>();
            if (TooShort)
                messages.Add(string.Format("The password must have at least {0} characters.", MinimumLength));
            if (NoUppercaseLetter)
                messages.Add("The password must contain an uppercase letter.");
            if (NoLowercaseLetter)
                messages.Add("The password must contain a lowercase letter.");
            if (NoNumber)
                messages.Add("The password must contain a number.");
            if (NoSpecialCharacter)
                messages.Add("The password must contain a special character.");
            if (SameAsUser)
                messages.Add("The password must differ from the user name.");
            return messages;
        }
    }
}
