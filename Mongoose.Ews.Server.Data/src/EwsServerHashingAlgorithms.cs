/*
 * Maps between six boolean flags, one per HTTP digest hash algorithm, and a list of
 * HttpDigestHashAlgorithm values, so the algorithms a server accepts can be stored as plain flags.
 * FromList sets each flag when its value appears in the list, ToList rebuilds a list from the set
 * flags, and Count measures that rebuilt list. Equals compares the six flags one by one.
 */
using System.Collections.Generic;
using Ews.Common;
using Ews.Common.Authentication;
using SxL.Common;

namespace Mongoose.Ews.Server.Data
{
    public class EwsServerHashingAlgorithms : ITraversable
    {

        public bool Md5
        {
            get; set;
        }

        public bool Md5Session
        {
            get; set;
        }

        public bool Sha256
        {
            get; set;
        }

        public bool Sha256Session
        {
            get; set;
        }

        public bool Sha512
        {
            get; set;
        }
        public bool Sha512Session
        {
            get; set;
        }

        /// <summary>
        /// The output order is fixed by the checks below (Md5, Md5Session, Sha256, Sha256Session,
        /// Sha512, Sha512Session), not by the order in which flags were set; with no flag set the
        /// list is empty.
        /// </summary>
        public List<HttpDigestHashAlgorithm> ToList()
        {
            var list = new List<HttpDigestHashAlgorithm>();
            if (Md5)
            {
                list.Add(HttpDigestHashAlgorithm.Md5);
            }
            if (Md5Session)
            {
                list.Add(HttpDigestHashAlgorithm.Md5Session);
            }
            if (Sha256)
            {
                list.Add(HttpDigestHashAlgorithm.Sha256);
            }
            if (Sha256Session)
            {
                list.Add(HttpDigestHashAlgorithm.Sha256Session);
            }
            if (Sha512)
            {
                list.Add(HttpDigestHashAlgorithm.Sha512);
            }
            if (Sha512Session)
            {
                list.Add(HttpDigestHashAlgorithm.Sha512Session);
            }
            return list;
        }

        /// <summary>
        /// A null list yields all flags false, and duplicates and order are lost. Example: FromList
        /// of [Sha512, Md5, Md5] sets Md5 and Sha512, so ToList then returns [Md5, Sha512] and
        /// Count gives 2.
        /// </summary>
        public static EwsServerHashingAlgorithms FromList(List<HttpDigestHashAlgorithm> listOfEnums) => new EwsServerHashingAlgorithms
        {
            Md5 = listOfEnums?.Contains(HttpDigestHashAlgorithm.Md5) ?? false,
            Md5Session = listOfEnums?.Contains(HttpDigestHashAlgorithm.Md5Session) ?? false,
            Sha256 = listOfEnums?.Contains(HttpDigestHashAlgorithm.Sha256) ?? false,
            Sha256Session = listOfEnums?.Contains(HttpDigestHashAlgorithm.Sha256Session) ?? false,
            Sha512 = listOfEnums?.Contains(HttpDigestHashAlgorithm.Sha512) ?? false,
            Sha512Session = listOfEnums?.Contains(HttpDigestHashAlgorithm.Sha512Session) ?? false
        };

        /// <summary>
        /// Builds a new list on each call, so the result is always between 0 and 6.
        /// </summary>
        public int Count()
        {
            return ToList().Count;
        }

        /// <summary>
        /// Instances are equal only when all six flags match; null or an object of any other type
        /// compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as EwsServerHashingAlgorithms;
            if (item == null)
            {
                return false;
            }
            if (item.Md5 != Md5)
            {
                return false;
            }
            if (item.Md5Session != Md5Session)
            {
                return false;
            }
            if (item.Sha256 != Sha256)
            {
                return false;
            }
            if (item.Sha256Session != Sha256Session)
            {
                return false;
            }
            if (item.Sha512 != Sha512)
            {
                return false;
            }
            if (item.Sha512Session != Sha512Session)
            {
                return false;
            }
            return true;
        }

    }
}
