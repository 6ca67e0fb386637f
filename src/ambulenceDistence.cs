public class ambulenceDistence : DistanceTracker<ambulenceDistence> {
}
