/*
 * Declares the WCF Data Services client context for the eBay service and the two entity types its
 * queries materialize, each keyed on Id so the context can track and identify entities.
 */
using System;
using System.Data.Services.Client;
using System.Data.Services.Common;

namespace GardaVia.EbayService
{
    public class EBayData : DataServiceContext
    {
        public EBayData(Uri serviceRoot) : base(serviceRoot)
        {
        }
    }

    [DataServiceKey("Id")]
    public class Deal
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public double ConvertedCurrentPrice { get; set; }
    }

    [DataServiceKey("Id")]
    public class Item
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public double CurrentPrice { get; set; }
        public string PrimaryCategoryId { get; set; }
    }
}
