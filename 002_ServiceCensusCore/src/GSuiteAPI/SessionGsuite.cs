/*
 * Holds one static key/value list, shared by the whole process, where EFDataStore keeps its JSON
 * entries; it stays null until an EFDataStore is built.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using MqUtilsNET;

namespace GSuiteAPI
{
    public static class SessionGsuite
        {
            public static List<Item> Credentials { get; set; }
        }

        public class Item
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }
    }
