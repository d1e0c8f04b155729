/*
 * Carries either a ready data service or an error code; IsSuccess needs both a service and
 * ServiceError.None.
 */
using TSWData.Services;

namespace ThirdRails.Helpers
{
    public class ServiceResult
    {
        public TSWDataService DataService { get; set; }
        public ServiceError Error { get; set; }
        public bool IsSuccess => DataService != null && Error == ServiceError.None;
    }
}
