/*
 * Contract for storing objects under a string key and reading them back, either typed, by runtime
 * type, or into an existing object.
 */
using System;

namespace SeatBeltAppearanceInspectionSystem.App.Config
{
    public interface IObjectStorage
    {
        T Fetch<T>(string key);

        void Save<T>(string key, T data);

        object Fetch(string key, Type type);

        void PopulateObject(string key, object obj);
    }
}
