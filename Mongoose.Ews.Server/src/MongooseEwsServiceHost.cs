/*
 * Hosts the data-exchange service without any license requirement. The constructor gives the base
 * host the MongooseDataExchange implementation type and the server configuration. The endpoint
 * override exposes that implementation under the IDataExchange contract at the configured address,
 * with a binding built from the host's HTTPS flag and maximum message size.
 */
using System;
using System.Collections.Generic;
using Ews.Server.Contract;
using Mongoose.Common;
using Mongoose.Common.Data.Licensing;
using Mongoose.Ews.Server.Data;

namespace Mongoose.Ews.Server
{
  public class MongooseEwsServiceHost : EwsServiceHost
  {
    public MongooseEwsServiceHost(EwsServer serverConfiguration)
      : base(typeof(MongooseDataExchange), serverConfiguration)
    {
    }

    protected override void ProvisionEndpoint()
    {
      this.AddServiceEndpoint(typeof (IDataExchange), CreateBinding(this.IsHttps, this.MaxReceivedMessageSize), this.ServerAddress);
    }

    public override bool IsLicensed
    {
      get
      {
        // Always false, whatever the configuration.
        return false;
      }
    }

    public override IEnumerable<Prompt> ValidateCustomLicenseFeatures(ExtensionLicense license)
    {
      // Every call throws, so nothing may depend on custom license prompts from this host.
      throw new NotImplementedException("ValidateCustomLicenseFeatures has not been implemented because this instance does not require a license.");
    }
  }
}
