using System;

namespace Mongoose.Ews.Server.Data {
    /// <summary>
    /// Interface for class which implements authentication via custom tokens.
    /// </summary>
    public interface IEwsTokenAuthenticator {
        #region Methods
        /// <summary>
        /// Takes a token and the vector made with it by CreateToken. Returns the matching server
        /// and user.
        /// </summary>
        Tuple<EwsServer, EwsUser> Authenticate(string encryptedToken, string initializationVector);
        /// <summary>
        /// The vector comes back through out and must be kept with the token for Authenticate.
        /// </summary>
        string CreateToken(string userId, int serverId, out string vector);
        #endregion
    }
}
