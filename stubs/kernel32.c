/* Stand-in for Windows' kernel32 INI calls off Windows; GLib's key files do the INI work. */
#include <glib.h>
#include <string.h>

unsigned GetPrivateProfileString(const char *section, const char *key, const char *def, char *out, unsigned size, const char *file)
{
    GKeyFile *keys = g_key_file_new();
    char *value = NULL;
    if (g_key_file_load_from_file(keys, file, G_KEY_FILE_KEEP_COMMENTS, NULL))
        value = g_key_file_get_value(keys, section, key, NULL);
    g_strlcpy(out, value ? value : def ? def : "", size);
    g_free(value);
    g_key_file_free(keys);
    return strlen(out);
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    GKeyFile *keys = g_key_file_new();
    g_key_file_load_from_file(keys, file, G_KEY_FILE_KEEP_COMMENTS, NULL);
    g_key_file_set_value(keys, section, key, value);
    int saved = g_key_file_save_to_file(keys, file, NULL);
    g_key_file_free(keys);
    return saved;
}
