/*
 * User account of an EWS server, used as an ASP.NET Identity user with an integer key. Validate
 * applies the static password and username rules, and EncryptedPropery points encryption code at
 * the Password property.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.AspNet.Identity;
using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data.Resources;

namespace Mongoose.Ews.Server.Data
{
    public class EwsUser : EwsServerItem<int>, IEncryptable, IValidatableObject, IUser<int>
    {
        [Required, MaxLength(100), Index(nameof(UserName))]
        public string UserName { get; set; }

        public string Password { get; set; }

        public bool IsActive { get; set; }

        #region IEncryptable implementation

        public bool IsEncrypted { get; set; }

        public bool GetsEncrypted { get; set; }

        // ReSharper disable once InconsistentNaming
        public string Vector { get; set; }

        /// <summary>
        /// Looked up by reflection on first access and cached in the field below.
        /// </summary>
        public PropertyInfo EncryptedPropery => _encryptedPropery ?? (_encryptedPropery = GetType().GetProperty(nameof(Password)));

        // ReSharper disable once IdentifierTypo
        private PropertyInfo _encryptedPropery;
        #endregion

        #region IValidatableObject implementation

        /// <summary>
        /// The two checks run independently, so a bad password and a bad username produce two
        /// results.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (!IsValidPassword(Password))
                yield return new ValidationResult(string.Format(EwsServerDataAdapterErrors.InvalidPassword, nameof(Password)), new[] { nameof(Password) });
            if (!IsValidUsername(UserName))
                yield return new ValidationResult(string.Format(EwsServerDataAdapterErrors.InvalidUsername, nameof(UserName)), new[] { nameof(UserName) });
        }
        #endregion

        #region IUser<int> compliance

        int IUser<int>.Id => Id;

        #endregion

        /// <summary>
        /// Requires at least 8 characters and 3 of 4 classes: upper, lower, digit and non-word.
        /// "Passw0rd" has three classes and passes; "password1" has only lower and digit and fails.
        /// \W treats underscore as a word character, so an underscore counts toward no class.
        /// </summary>
        public static bool IsValidPassword(string password)
        {
            var ok = !string.IsNullOrEmpty(password) && (password.Length >= 8);
            var passComplexity = 0;
            if (ok)
            {
                if (Regex.Match(password, "[A-Z]").Success)
                    passComplexity++;
                if (Regex.Match(password, "[a-z]").Success)
                    passComplexity++;
                if (Regex.Match(password, "\\d").Success)
                    passComplexity++;
                if (Regex.Match(password, "\\W").Success)
                    passComplexity++; 
            }
            return ok && (passComplexity >= 3);
        }

        /// <summary>
        /// Checks only the length: 5 or more characters; null or empty fails.
        /// </summary>
        public static bool IsValidUsername(string username) => !string.IsNullOrEmpty(username) && (username.Length >= 5);
    }
}
