/*
 * Event data carrying an account, supplied through the constructor or set afterwards.
 */
using System;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    public class CurrentAccountEventArg : EventArgs
    {
        public CurrentAccountEventArg() { }
        public CurrentAccountEventArg(SEMAccountBase account)
        {
            this.Account = account;
        }

        public SEMAccountBase Account { get; set; }
    }
}
