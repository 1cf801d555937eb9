public class GameParametrs {

	// The chosen difficulty: -1 Martian, 0 normal, 1 hard, 2 unreal.
	public static int DIFFICULT = 0;
}
