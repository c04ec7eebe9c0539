/*
 * Holds one status reply from the service, with a numeric ID, a type and a message text.
 */
using System;

namespace FixativeFront.Models
{
    class APIMessage
    {
        public int ID { get; set; }
        public String Type { get; set; }
        public String Message { get; set; }
    }
}
