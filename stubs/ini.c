/*
 * Stand-in for the Windows profile functions of kernel32 (GetPrivateProfileString,
 * WritePrivateProfileString), which Mono on Linux does not have. INI.cs calls them
 * through the <dllmap> in src/App.config. It really reads and writes the ini file:
 * "[section]" lines and "key=value" lines, names compared without regard to case.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s)) s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
	return s;
}

/* Reads the whole file; returns NULL when it cannot be read. */
static char *read_all(const char *path)
{
	FILE *f = fopen(path, "rb");
	long n;
	char *buf;
	if (!f) return NULL;
	fseek(f, 0, SEEK_END);
	n = ftell(f);
	fseek(f, 0, SEEK_SET);
	buf = malloc(n + 1);
	if (buf && fread(buf, 1, n, f) != (size_t)n) { free(buf); buf = NULL; }
	if (buf) buf[n] = '\0';
	fclose(f);
	return buf;
}

/* Is this line "[section]"? */
static int is_section(const char *line, const char *section)
{
	char tmp[1024];
	char *t, *close;
	snprintf(tmp, sizeof tmp, "%s", line);
	t = trim(tmp);
	if (*t != '[') return 0;
	close = strchr(t, ']');
	if (!close) return 0;
	*close = '\0';
	return strcasecmp(trim(t + 1), section) == 0;
}

/* Is this line "key=..."? Returns the value's start or NULL. */
static const char *key_value(const char *line, const char *key, char *valbuf, size_t size)
{
	char tmp[4096];
	char *t, *eq;
	snprintf(tmp, sizeof tmp, "%s", line);
	t = trim(tmp);
	eq = strchr(t, '=');
	if (!eq || *t == '[' || *t == ';') return NULL;
	*eq = '\0';
	if (strcasecmp(trim(t), key) != 0) return NULL;
	snprintf(valbuf, size, "%s", trim(eq + 1));
	return valbuf;
}

static int copy_out(const char *value, char *ret, int size)
{
	int n;
	if (!ret || size <= 0) return 0;
	n = (int)strlen(value);
	if (n > size - 1) n = size - 1;
	memcpy(ret, value, n);
	ret[n] = '\0';
	return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
	char *all, *line, *next;
	int in = 0, n = -1;
	char val[4096];
	if (!def) def = "";
	if (!section || !key || !path || !*path || !(all = read_all(path)))
		return copy_out(def, ret, size);
	for (line = all; line && n < 0; line = next) {
		next = strchr(line, '\n');
		if (next) *next++ = '\0';
		if (trim(line)[0] == '[') { in = is_section(line, section); continue; }
		if (in && key_value(line, key, val, sizeof val)) n = copy_out(val, ret, size);
	}
	free(all);
	return n < 0 ? copy_out(def, ret, size) : n;
}

/* Writes key=value into [section], creating both when missing; a NULL value
 * deletes the key, a NULL key deletes the section. Returns 1 on success. */
int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *path)
{
	char *all, *line, *next;
	char val[4096];
	int in = 0, found_section = 0, done = 0;
	FILE *out;
	char tmp[4096];
	if (!section || !path || !*path) return 0;
	all = read_all(path);
	snprintf(tmp, sizeof tmp, "%s.tmp", path);
	if (!(out = fopen(tmp, "wb"))) { free(all); return 0; }
	for (line = all; line && *line; line = next) {
		next = strchr(line, '\n');
		if (next) *next++ = '\0';
		if (line[0] && line[strlen(line) - 1] == '\r') line[strlen(line) - 1] = '\0';
		if (trim(line)[0] == '[') {
			if (in && !done && key && value) { fprintf(out, "%s=%s\n", key, value); done = 1; }
			in = is_section(line, section);
			found_section |= in;
			if (in && !key) continue;
		} else if (in) {
			if (!key) continue;
			if (key_value(line, key, val, sizeof val)) {
				if (value && !done) fprintf(out, "%s=%s\n", key, value);
				done = 1;
				continue;
			}
		}
		fprintf(out, "%s\n", line);
	}
	if (key && value && !done) {
		if (!found_section) fprintf(out, "[%s]\n", section);
		fprintf(out, "%s=%s\n", key, value);
	}
	fclose(out);
	free(all);
	return rename(tmp, path) == 0;
}
