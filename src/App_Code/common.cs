using System;
using System.Configuration;

public class common {
    // connection string of the hospital database, from web.config
    public static string connect() {
        // Returns null when the "connect" key is missing.
        return ConfigurationManager.AppSettings["connect"];
    }
}
