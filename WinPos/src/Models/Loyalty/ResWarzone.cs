/*
 * Holds a nullable isWarzone flag that stays null when the response omits it.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models.Loyalty
{
    public class ResWarzone
    {
        public Boolean? isWarzone {get;set;}
    }
}
