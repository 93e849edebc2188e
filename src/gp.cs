/// <summary>
/// Its one named value is dok; other values, such as (gp)1, come by cast.
/// </summary>
public enum gp
{
	dok
}
