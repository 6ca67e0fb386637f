public class TotalDistnece : DistanceTracker<TotalDistnece> {
}
