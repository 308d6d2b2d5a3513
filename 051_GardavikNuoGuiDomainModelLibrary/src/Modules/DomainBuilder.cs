/*
 * Sets Domain to a fixed base string with every occurrence of the caller's filter text removed.
 */
using System;
using log4net;

namespace Gardavik.NuoGui.DomainModel.Library.Modules
{
    public class DomainBuilder
    {
        public String Domain { get; private set; }
        private readonly String baseDomain = "Domain.Elements.BaseView";

        public void SetDefaultDomain(String filter)
        {
            Domain = baseDomain.Replace(filter, "");
        }
    }
}
