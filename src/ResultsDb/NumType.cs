/*
 * Chooses whether a string is parsed as an int or a double.
 */
using System;
using System.Data.SqlClient;
using System.Windows;

namespace ResultsDb
{
	enum NumType { Int, Double}
}
