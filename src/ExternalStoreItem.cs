/*
 * Plain record of one external store product, with every field stored as a string.
 */
using UnityEngine;

public class ExternalStoreItem 
{
	public string productIdentifier;
	public string title;
	public string description;
	public string price;
	public string currencySymbol;
	public string currencyCode;
	public string formattedPrice;
}
