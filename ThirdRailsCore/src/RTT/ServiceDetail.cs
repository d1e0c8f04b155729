/*
 * Flattens one Realtime Trains service into a display record. The constructor copies the booked
 * departure, platform, identity, operator and passenger flag, and reduces the origin and
 * destination timing arrays to one named location each. The departure is stored raw and only
 * formatted through RTTUtils when read, so ToString shows the formatted time next to each
 * location's "Name [Tiploc]" text.
 */
using ParkSquare.RealTimeTrains;

namespace ThirdRailsCore.Classes.RTT
{
    public class ServiceDetail
    {
        private string _departure = string.Empty;

        public ServiceDetail(Service service)
        {
            // A missing booked departure is stored as the literal "00:00" rather than left empty.
            this.Departure = service.LocationDetail.BookedDeparture != null ? service.LocationDetail.BookedDeparture.Value : "00:00";
            this.Origin = GetServiceLocation(service.LocationDetail.Origin);
            this.Destination = GetServiceLocation(service.LocationDetail.Destination);
            this.Platform = service.LocationDetail.Platform;
            this.Id = service.ServiceUid;
            this.Classification = service.TrainIdentity.ServiceClassification;
            this.Service = service.TrainIdentity.Value;
            this.TOC = new TOC()
            {
                Code = service.AtocCode,
                Name = service.AtocName,
            };

            this.IsPassenger = service.IsPassenger;
        }

        /// <summary>
        /// Only the first timing is used; an empty array gives a location whose Name and Tiploc
        /// stay null.
        /// </summary>
        private ServiceLocation GetServiceLocation(LocationTiming[] timings)
        {
            var location = new ServiceLocation();
            if (timings.Length > 0)
            {
                location.Name = timings[0].Description;
                location.Tiploc = timings[0].Tiploc;
            }
            return location;
        }

        public string Departure
        {
            // Formatting runs on every read, so a raw "0930" set here reads back as "09:30".
            get
            {
                return RTTUtils.FormatStringAsTime(_departure);
            }
            set
            {
                _departure = value;
            }
        }
        public ServiceLocation Origin { get; set; }
        public ServiceLocation Destination { get; set; }
        public string Platform { get; set; }
        public string Id { get; set; }
        public string Service { get; set; }
        public string Classification { get; set; }
        public TOC TOC { get; set; }
        public bool IsPassenger { get; set; }

        public override string ToString()
        {
            return $"{this.Service} {this.Origin} - {this.Destination}  @ {this.Departure} P{this.Platform}";
        }
    }
}
