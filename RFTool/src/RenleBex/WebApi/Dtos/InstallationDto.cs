/*
 * Two plain property bags: an installation holds address fields and one history item, which in
 * turn holds a list of units.
 */
using System;
using System.Collections.Generic;

namespace RenleBex.WebApi.Dtos
{
    public class InstallationDto
    {
        public String UPRN { get; set; }
        public String InstallerUsername { get; set; }
        public String Postcode { get; set; }
        public String Address { get; set; }
        public String Country { get; set; }
        public String City { get; set; }
        public String CouncilCode { get; set; }
        public InstallationHistoryItemDto InstallationHistoryItem { get; set; }

    }
    public class InstallationHistoryItemDto
    {
        public DateTime Date { get; set; }
        public String Description { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add units without creating it first.
        /// </summary>
        public List<UnitDto> Devices { get; set; } = new List<UnitDto>();
    }
}
