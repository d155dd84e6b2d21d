/*
 * Declares the Gorevler enum; its six members take values zero through five in declaration order.
 */
using UnityEngine;

public enum Gorevler
{
	KagitGetir,
	KagitGotur,
	Ekip,
	Cyrolor,
	Fennetec,
	Galnedor
}
