public class bikeDistence : DistanceTracker<bikeDistence> {
}
