/*
 * Checks the inventory, bar and time-text rules of z on one component per test, with no game
 * running. Each fact gets a fresh instance because xUnit builds a new test object per fact.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Las reglas de z sobre las que descansan los trabajos.
public class ReglasZ
{
	private z v = new GameObject("v").AddComponent<z>();

	/// <summary>
	/// addItem keeps its stacks as children of Inventario, so the object must exist before any fact
	/// runs.
	/// </summary>
	public ReglasZ()
	{
		v.Inventario = new GameObject("Inventario");
	}

	[Fact]
	public void addItemCreaSumaYQuitaLaPila()
	{
		v.addItem(20, 3);
		// Adding to an existing id sums into the same stack: 3 + 2 gives 5.
		v.addItem(20, 2);
		Assert.Equal(5, v.getItem(20));
		Assert.Equal(5, v.getItem(20f));
		Assert.Equal(5, v.getItem((object)20));
		Assert.Equal("Madera", v.Inventario.transform.GetChild(0).gameObject.GetComponent<item>().Nombre);
		v.addItem(21, 1);
		Assert.Equal(6, v.inventarioTotal());
		// A stack that drops to 0 is removed, leaving only id 21's child. A later add recreates
		// it.
		v.addItem(20, -5);
		Assert.Equal(0, v.getItem(20));
		Assert.Equal(1, v.Inventario.transform.childCount);
		v.addItem(20, 1);
		Assert.Equal(1, v.getItem(20));
	}

	[Fact]
	public void barraAddSeQuedaEnSusLimites()
	{
		// Bars clamp. Stamina stays capped at 100, energy floors at 0 and tops out at 2000, and
		// water falls from 100 to 70.
		v.barraAdd("Stamina", 50);
		v.barraAdd("Energia", -2500);
		v.barraAdd("Agua", -30);
		Assert.Equal(100, v.Bstamina);
		Assert.Equal(0, v.Benergia);
		Assert.Equal(70, v.Bagua);
		v.barraAdd("Energia", 2500);
		Assert.Equal(2000, v.Benergia);
	}

	[Fact]
	public void TiempoHMEnHorasYMinutos()
	{
		// Hours become text: 0.25 gives "15 Min" and 2.25 gives "2 Horas 15 Min".
		Assert.Equal("15 Min", v.TiempoHM(0.25f));
		Assert.Equal("1 Hora", v.TiempoHM(1));
		Assert.Equal("2 Horas 15 Min", v.TiempoHM(2.25f));
	}
}
