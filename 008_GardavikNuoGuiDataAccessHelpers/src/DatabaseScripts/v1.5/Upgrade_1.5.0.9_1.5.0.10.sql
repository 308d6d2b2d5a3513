-- No schema change from 1.5.0.9 to 1.5.0.10.
SELECT COUNT(*) FROM Version;
