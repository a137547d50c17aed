using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Mongoose.Common;
using Mongoose.Common.Attributes;

namespace Mongoose.Process.Ews
{
	/// <summary>
	/// Base of readers that read from an EWS server. The reader is itself the endpoint that
	/// <see cref="EwsConnection"/> connects to.
	/// </summary>
	public abstract class EwsDataReader<TResults> : DataReader<TResults>, IEndpoint where TResults : ResultBase, new()
	{
		[Required]
		public string Address { get; set; }

		[Required]
		public string UserName { get; set; }

		[Required]
		[EncryptedString]
		public string Password { get; set; }

		/// <summary>
		/// Results start with an empty prompt list, so the reader can add to it at once.
		/// </summary>
		protected override TResults InstantiateResults()
		{
			return new TResults { Prompts = new List<Prompt>() };
		}
	}
}
