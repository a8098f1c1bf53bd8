/// <summary>
/// The delivery car: its state, and the gold and experience that its sale brings.
/// </summary>
public class Car : Singleton<Car>
{
    public enum State
    {
        Idle,
        GoHome
    }

    public Car.State state;

    public int goldVend;

    public int experience;

    public void StartGoHome()
    {
        this.state = Car.State.GoHome;
    }
}
