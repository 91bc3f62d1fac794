/*
 * Adds, looks up and deletes WeatherInfo records by date, each call taking a DbConnection from the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using LaJiFenLei.ElementComp;

namespace LaJiFenLei
{
	public interface IWeatherDAO
	{
		string Add(WeatherInfo weatherInfo, DbConnection conn);

		List<WeatherInfo> FindByCreateTime(DateTime start, DateTime end, DbConnection conn);

		List<WeatherInfo> FindByLastTime(DateTime start, DateTime end, DbConnection conn);

		/// <summary>
		/// Returns one record for a city and date, unlike the range queries.
		/// </summary>
		WeatherInfo FindByCityAndDate(string city, DateTime date, DbConnection conn);

		bool DeleteBeforeDate(DateTime dateTime, DbConnection conn);
	}
}
