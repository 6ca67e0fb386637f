public class TexiCarDistence : DistanceTracker<TexiCarDistence> {
}
