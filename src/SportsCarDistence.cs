public class SportsCarDistence : DistanceTracker<SportsCarDistence> {
}
