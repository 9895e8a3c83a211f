// Replacement of the lock-server client library's models (SignalRClient.Models): the request and reply of a login.
using System.Collections.Generic;

namespace SignalRClient.Models
{
    public enum SystemList2 { Android = 2 }

    public enum UserType { Garcon = 2 }

    public class Response
    {
        public bool SystemCheck { get; set; }
        public int SystemId { get; set; }
    }

    public class UsersInfo
    {
        public string UserName { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public int Kind { get; set; }
        public string BranchId { get; set; }
        public string Connection { get; set; }
        public string ClientName { get; set; }
        public string IxnovoVersion { get; set; }
        public List<Response> Response { get; set; }
        /// <summary>The lock server's answer: 1 accepted, 4 too many clients, anything else refused.</summary>
        public int Status { get; set; }
        public string Error { get; set; }
    }
}
