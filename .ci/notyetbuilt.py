#!/usr/bin/env python3
"""Writes NotYetBuilt.props: builds the game, moves each src/ file that has a compile error out of
the build with a comment naming what it waits for, and repeats until the rest builds.
Lines whose comment begins with "kept out:" are kept as they are (files left out on purpose).
Run from the repo root: python3 .ci/notyetbuilt.py"""
import os, re, subprocess, sys, html

PROPS = "NotYetBuilt.props"
ERR = re.compile(r"^(?P<path>[^(]+)\((\d+),(\d+)\): error (?P<code>CS\d+): (?P<msg>.*?)(?: \[[^\]]*\])?$")
PRIORITY = ("CS0246", "CS0234", "CS0103", "CS0117", "CS1061", "CS0115")


def read_kept():
    kept = {}
    if os.path.exists(PROPS):
        for m in re.finditer(r'<!-- (kept out:.*?) -->\s*<Compile Remove="([^"]+)"', open(PROPS).read()):
            kept[m.group(2)] = m.group(1)
    return kept


def write(out):
    lines = ["<Project>", "  <!-- Files of src/ that do not compile yet, each with what it waits for. Written by .ci/notyetbuilt.py. -->", "  <ItemGroup>"]
    for path in sorted(out):
        lines.append("    <!-- %s -->" % html.escape(out[path].replace("--", "-"), quote=False))
        lines.append('    <Compile Remove="%s" />' % path)
    lines += ["  </ItemGroup>", "</Project>", ""]
    open(PROPS, "w").write("\n".join(lines))


def reason(errors):
    errors.sort(key=lambda e: PRIORITY.index(e[0]) if e[0] in PRIORITY else len(PRIORITY))
    code, msg = errors[0]
    m = re.search(r"name '([^']+)' could not be found", msg) or re.search(r"The name '([^']+)' does not exist", msg)
    if m:
        return "waits for %s" % m.group(1)
    m = re.search(r"name '([^']+)' does not exist in the namespace '([^']+)'", msg)
    if m:
        return "waits for %s.%s" % (m.group(2), m.group(1))
    m = re.search(r"'([^']+)' does not contain a definition for '([^']+)'", msg)
    if m:
        return "waits for %s.%s" % (m.group(1), m.group(2))
    return "waits for: %s %s" % (code, msg[:160])


def defined_in():
    """Maps each type name declared in src/ to the files that declare it."""
    where = {}
    decl = re.compile(r"\b(?:class|struct|interface|enum|delegate\s+\S+)\s+([A-Za-z_]\w*)")
    for folder, _, files in os.walk("src"):
        for name in files:
            if name.endswith(".cs"):
                path = os.path.join(folder, name).replace(os.sep, "/")
                for m in decl.finditer(open(path, encoding="utf-8", errors="replace").read()):
                    where.setdefault(m.group(1), set()).add(path)
    return where


def root_causes(out):
    """A file that waits for a type of another left-out file names what that file waits for."""
    where = defined_in()
    def follow(path, seen):
        m = re.match(r"waits for (?:[\w.]+\.)?(\w+)", out[path])
        nxt = [f for f in where.get(m.group(1), ()) if f in out and f not in seen] if m else []
        if not nxt:
            return out[path]
        return follow(nxt[0], seen | {nxt[0]})
    return {p: (r if r.startswith("kept out:") else (lambda root: r if root == r else "%s, which %s" % (r, root))(follow(p, {p})))
            for p, r in out.items()}


def main():
    root = os.getcwd()
    out = read_kept()
    restore = True
    while True:
        write(out)
        cmd = ["dotnet", "build", "Assembly-CSharp.csproj", "-nologo", "-clp:ErrorsOnly", "-v", "q"]
        if not restore:
            cmd.append("--no-restore")
        res = subprocess.run(cmd, capture_output=True, text=True)
        restore = False
        bad = {}
        for line in res.stdout.splitlines():
            m = ERR.match(line.strip())
            if not m:
                continue
            path = os.path.relpath(m.group("path"), root).replace(os.sep, "/")
            if not path.startswith("src/"):
                print("error outside src/: " + line.strip())
                return 1
            bad.setdefault(path, []).append((m.group("code"), m.group("msg")))
        if not bad:
            if res.returncode != 0:
                print(res.stdout[-3000:])
                return 1
            write(root_causes(out))
            print("builds; %d files left out" % len(out))
            return 0
        for path, errors in bad.items():
            out[path] = reason(errors)
        print("left out %d more (%d in all)" % (len(bad), len(out)), flush=True)


if __name__ == "__main__":
    sys.exit(main())
