public class SchoolBusDistence : DistanceTracker<SchoolBusDistence> {
}
