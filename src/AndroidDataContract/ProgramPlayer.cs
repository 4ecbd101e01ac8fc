/*
 * Pairs a player's code and name with a module code, as three plain properties over private fields
 * that start as null.
 */
using System;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    public class ProgramPlayer
    {
        private String _PlayerCode;
        private String _PlayerName;
        private String _Modulecode;
        public string PlayerCode { get => _PlayerCode; set => _PlayerCode = value; }
        public string PlayerName { get => _PlayerName; set => _PlayerName = value; }
        public string Modulecode { get => _Modulecode; set => _Modulecode = value; }
    }
}
