/* Stand-in for the native engine library encgine(64).dll that Engine.Do calls on an engine's input file: it leaves the file as the exporter wrote it and answers 0 when the file can be read, nonzero otherwise. */
#include <stdio.h>

int Do(const char *path, int isDebug)
{
    FILE *file = fopen(path, "rb");
    if (file == NULL)
    {
        return 1;
    }
    fclose(file);
    return 0;
}
