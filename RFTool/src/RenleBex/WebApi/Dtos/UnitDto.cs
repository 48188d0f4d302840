/*
 * Plain property bag for one unit, carrying identifying strings, a location, a last-update time
 * and two child lists.
 */
using System;
using System.Collections.Generic;

namespace RenleBex.WebApi.Dtos
{
    public class UnitDto
    {
        public string Serial { get; set; }
        public string Description { get; set; }
        public string SensorUnitHeadId { get; set; }
        public string SensorUnitModuleId { get; set; }
        public string SensorUnitModuleName { get; set; }
        public string SensorUnitProductName { get; set; }
        public bool IsSmartDevice { get; set; }
        public string Location { get; set; }
        public DateTime LastDateUpdate { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so adding entries needs no setup.
        /// </summary>
        public List<RSSIDto> KnownDevices { get; set; } = new List<RSSIDto>();
        public List<EventDto> EventDto { get; set; } = new List<EventDto>();
    }
}
