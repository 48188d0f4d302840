/*
 * Plain property bag describing one event tied to a unit serial.
 */
using System;
using System.Collections.Generic;

namespace RenleBex.WebApi.Dtos
{
    public class EventDto
    {
        public string UnitSerial { get; set; }
        public int EventType { get; set; }
        public int NumberOfOccurrences { get; set; }
        public bool IsActive { get; set; }
        public DateTime EventUtcDate { get; set; }
        /// <summary>
        /// No initializer, so this stays null until assigned.
        /// </summary>
        public List<int> EventCancelList { get; set; }
    }
}
